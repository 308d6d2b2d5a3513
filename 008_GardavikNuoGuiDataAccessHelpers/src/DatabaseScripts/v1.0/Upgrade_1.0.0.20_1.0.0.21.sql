-- No schema change from 1.0.0.20 to 1.0.0.21.
SELECT COUNT(*) FROM Version;
