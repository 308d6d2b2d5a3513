-- No schema change from 1.5.0.10 to 1.5.0.11.
SELECT COUNT(*) FROM Version;
