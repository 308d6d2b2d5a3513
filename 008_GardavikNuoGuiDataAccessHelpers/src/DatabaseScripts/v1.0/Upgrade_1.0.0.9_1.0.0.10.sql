-- No schema change from 1.0.0.9 to 1.0.0.10.
SELECT COUNT(*) FROM Version;
