-- No schema change from 1.3.0.10 to 1.3.0.11.
SELECT COUNT(*) FROM Version;
